[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Fenvolin")]
