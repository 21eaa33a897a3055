[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Launcher.Tests")]
