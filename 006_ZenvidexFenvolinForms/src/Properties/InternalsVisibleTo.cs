[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Forms.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Main.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DragDrop.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Client.Tests")]
