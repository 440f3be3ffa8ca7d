using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("給与計算")]
[assembly: AssemblyDescription("小規模事業所向けの給与計算")]
[assembly: AssemblyCompany("Example Software")]
[assembly: AssemblyProduct("給与計算")]
[assembly: AssemblyCopyright("Copyright © Example Software")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.*")]
[assembly: InternalsVisibleTo("kyuyo.Tests")]
