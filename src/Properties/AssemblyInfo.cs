using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;


[assembly: AssemblyTitle( "GUI lesson" )]

[assembly: AssemblyVersion( "1.0.0.0" )]

[assembly: InternalsVisibleTo( "GUI_lesson.Tests" )]
