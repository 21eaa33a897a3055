[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Reporter.Tests")]
