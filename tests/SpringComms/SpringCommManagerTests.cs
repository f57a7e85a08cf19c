/*
 * Runs SpringCommManager against a StandInServer on loopback, with the test class itself
 * registered as the SpringTCPSocketInterface so login outcomes land in its fields. xUnit creates a
 * new instance for each test, so every test gets its own server, started in the constructor and
 * stopped in Dispose. ConnectAndLogin points a new manager at that server's port, sends a Login
 * and pumps until a callback sets loginDone. The tests cover new and returning logins, a wrong
 * token, a request with no connection, a server error passed through, and a connection lost around
 * a request.
 */
using System;
using System.Diagnostics;
using System.Threading;
using GameServer;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.Comms.Interface;
using Spring.Comms.Request;
using Xunit;

namespace Tests.SpringComms
{
    /// <summary>
    /// Each test starts the stand-in server on a free loopback port and a client of its own.
    /// </summary>
    public class SpringCommManagerTests : SpringTCPSocketInterface, IDisposable
    {
        /// <summary>
        /// The three fields below are set by the explicit interface callbacks at the end of the
        /// class and read by the tests after pumping.
        /// </summary>
        StandInServer server = new StandInServer();
        LoginResponse loggedIn;
        ErrorDataPacket loginError;
        bool loginDone;

        public SpringCommManagerTests()
        {
            server.Start(0);
        }

        public void Dispose()
        {
            server.Stop();
        }

        SpringCommManager ConnectAndLogin(string inPixID, string inToken)
        {
            SpringCommManager comms = new SpringCommManager();
            comms.Address = "127.0.0.1:" + server.Port;
            comms.AddInterface(this);
            // Cleared before each connect, since one test may log in twice on the same instance.
            loginDone = false;
            comms.Connect(Servers.LIVE, new Login() { PIXID = inPixID, ATokenID = inToken, SubAccID = Guid.NewGuid().ToString() });
            PumpUntil(comms, () => loginDone);
            return comms;
        }

        /// <summary>
        /// Pumps every 10 ms until the condition holds or 10 s pass; the final assert turns a
        /// timeout into a test failure instead of a silent pass.
        /// </summary>
        static void PumpUntil(SpringCommManager inComms, Func<bool> inDone)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!inDone() && watch.ElapsedMilliseconds < 10000)
            {
                inComms.PumpAndDump();
                Thread.Sleep(10);
            }
            Assert.True(inDone());
        }

        [Fact]
        public void SessionAndLoginGiveAPixIDAndAToken()
        {
            SpringCommManager comms = ConnectAndLogin("", "");

            Assert.True(comms.IsSessionConnected && comms.ConnectedToServer);
            Assert.True(loggedIn.NEW);
            Assert.StartsWith("PIX|", loggedIn.PIXID);
            Assert.False(string.IsNullOrEmpty(loggedIn.ATOK));
            comms.Disconnect();
        }

        [Fact]
        public void LoginWithThePixIDAndTokenGivesTheSamePixID()
        {
            SpringCommManager first = ConnectAndLogin("", "");
            LoginResponse firstLogin = loggedIn;
            first.Disconnect();

            // Reusing the PIX ID and token from the first login must return the same account,
            // marked as not new.
            SpringCommManager second = ConnectAndLogin(firstLogin.PIXID, firstLogin.ATOK);

            Assert.False(loggedIn.NEW);
            Assert.Equal(firstLogin.PIXID, loggedIn.PIXID);
            second.Disconnect();
        }

        [Fact]
        public void LoginWithAWrongTokenFails()
        {
            SpringCommManager first = ConnectAndLogin("", "");
            string pixID = loggedIn.PIXID;
            first.Disconnect();
            // Cleared so Assert.Null proves the second login never succeeded; a rejection sets
            // loginError and loginDone instead.
            loggedIn = null;

            SpringCommManager second = ConnectAndLogin(pixID, "wrong");

            Assert.Null(loggedIn);
            Assert.Equal(LoginError.PIX_ACCES_TOKEN_WRONG, loginError.MsgHeadStacks[0]);
            Assert.False(second.ConnectedToServer);
            second.Disconnect();
        }

        [Fact]
        public void ARequestWhileNotConnectedReturnsFalseAndNeverCallsBack()
        {
            SpringCommManager comms = new SpringCommManager();
            bool calledBack = false;

            // No Connect was made, so DoRequest is expected to refuse at once; the sleep and one
            // pump give any stray callback a chance to fire before the check.
            bool sent = comms.DoRequest<GetDateFromServer_Response>(new GetDateFromServer(), reply => calledBack = true, true);
            Thread.Sleep(100);
            comms.PumpAndDump();

            Assert.False(sent);
            Assert.False(calledBack);
        }

        [Fact]
        public void AServerErrorReachesTheCallerAsAnErrorDataPacketWithItsHead()
        {
            SpringCommManager owner = ConnectAndLogin("", "");
            object ownerReply = null;
            // The owner links the sub-account ID first and waits for its reply, so the second
            // player's link to the same ID is the conflict.
            owner.LoginWithSubAccount("token", SocialType.GooglePlayServices, reply => ownerReply = reply, owner.PIXID, "GOG|player1");
            PumpUntil(owner, () => ownerReply != null);
            SpringCommManager other = ConnectAndLogin("", "");
            object otherReply = null;

            Assert.True(other.LoginWithSubAccount("token", SocialType.GooglePlayServices, reply => otherReply = reply, other.PIXID, "GOG|player1"));
            PumpUntil(other, () => otherReply != null);

            Assert.IsType<Sub_LoginResponse>(ownerReply);
            Assert.Equal(LoginError.GOOGLE_PIX_ID_CONFLICT, Assert.IsType<ErrorDataPacket>(otherReply).MsgHeadStacks[0]);
            owner.Disconnect();
            other.Disconnect();
        }

        [Fact]
        public void ARequestCutOffByALostConnectionGetsNoConnection()
        {
            SpringCommManager comms = ConnectAndLogin("", "");
            // Stopping the shared server cuts the connection; Dispose calls Stop again after the
            // test.
            server.Stop();
            object reply = null;
            bool disconnected = false;

            // The loss may be seen before the request goes out (false, no call back) or after it
            // (one call back with NO_CONNECTION).
            bool sent = comms.DoRequest<GetDateFromServer_Response>(new GetDateFromServer(), answer => reply = answer, true);
            // The manager is pumped until it notices the loss, whichever side of the request that
            // happens on.
            PumpUntil(comms, () => !comms.ConnectedToServer);

            if (sent)
            {
                PumpUntil(comms, () => reply != null);
                Assert.Equal(CommsError.NO_CONNECTION, Assert.IsType<ErrorDataPacket>(reply).MsgHeadStacks[0]);
            }
            // Once disconnected, every further request is refused up front.
            Assert.False(comms.DoRequest<GetDateFromServer_Response>(new GetDateFromServer(), answer => reply = answer, true));
        }

        /// <summary>
        /// All three outcome callbacks set loginDone, so ConnectAndLogin stops pumping on success,
        /// rejection or a failed connection.
        /// </summary>
        void SpringTCPSocketInterface.LoginSucceded(LoginResponse inResponse)
        {
            loggedIn = inResponse;
            loginDone = true;
        }

        void SpringTCPSocketInterface.LoginFailed(ErrorDataPacket inErrorDataPacket)
        {
            loginError = inErrorDataPacket;
            loginDone = true;
        }

        void SpringTCPSocketInterface.FailedConnection()
        {
            loginDone = true;
        }

        void SpringTCPSocketInterface.Disconnected() { }
        void SpringTCPSocketInterface.Connected() { }
        void SpringTCPSocketInterface.SessionConnected() { }
        void SpringTCPSocketInterface.SessionDisconnected() { }
    }
}
