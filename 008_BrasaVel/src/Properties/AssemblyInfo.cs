using System.Runtime.CompilerServices;

// The stand-in server reuses the request classes; the tests reach the party request classes.
[assembly: InternalsVisibleTo("GameServer")]
[assembly: InternalsVisibleTo("Tests")]
