using System.Runtime.CompilerServices;

// The tests read which purchases still wait for the server's check.
[assembly: InternalsVisibleTo("Tests")]
