using System.Runtime.CompilerServices;

// The tests drive the panels' logic directly.
[assembly: InternalsVisibleTo("Tests")]
