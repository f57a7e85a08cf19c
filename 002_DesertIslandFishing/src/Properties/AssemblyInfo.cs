using System.Runtime.CompilerServices;

// The tests drive the screens' logic directly.
[assembly: InternalsVisibleTo("Tests")]
