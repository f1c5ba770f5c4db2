using System.Runtime.CompilerServices;

// The TransferData service and the tests use the program's own classes.
[assembly: InternalsVisibleTo("GARRERIATransferData")]
[assembly: InternalsVisibleTo("GARRERIA.Tests")]
