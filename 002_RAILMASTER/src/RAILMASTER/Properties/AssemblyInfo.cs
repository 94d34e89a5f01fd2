[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RAILMASTER.Tests")]
