/*
 * Callback types for a leaderboard fetch, with its score list, and a score submit.
 */
using System.Collections.Generic;

using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Events
{
    public delegate void DelGetScoreResult(List<ScoreEntry> _returnedscores, ServerRequestErrorType response);

    public delegate void Del_SentScoreReply(ServerRequestErrorType response);
}
