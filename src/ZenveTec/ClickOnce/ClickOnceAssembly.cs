/*
 * Loads a named DLL from a chosen folder when the runtime cannot find it itself. The caller's
 * check delegate runs while a temporary AssemblyResolve handler is attached, and that handler
 * serves only the named assembly. The fields hold state for one call only.
 */
using System;
using System.Reflection;
using System.IO;


namespace ZenveTec.ClickOnce
{
	public sealed class ClickOnceAssembly
	{
		private string currentDllName;
		private string currentFolderPath;
		private CheckLibraryClassDelegate CheckLibraryClass;

		public ClickOnceAssembly()
		{
			currentDllName = "";
			currentFolderPath = "";
		}

		public bool LoadDeployedFile( string folderPath, string dllName, CheckLibraryClassDelegate checkMethod )
		{
			currentDllName = dllName;
			currentFolderPath = folderPath;
			CheckLibraryClass = checkMethod;
			ResolveEventHandler ev = new ResolveEventHandler( DynamicDll_AssemblyResolve );
			AppDomain.CurrentDomain.AssemblyResolve += ev;

			try
			{
				CheckLibraryClass();
			}
			catch ( FileNotFoundException )
			{
				return false;
			}
			catch ( Exception )
			{
				return false;
			}
			finally
			{
				// Detaching here stops the handler from serving later, unrelated lookups.
				AppDomain.CurrentDomain.AssemblyResolve -= ev;
				currentDllName = "";
				currentFolderPath = "";
				CheckLibraryClass = null;
			}

			return true;
		}

		private Assembly DynamicDll_AssemblyResolve( object sender, ResolveEventArgs args )
		{
			// Only the simple name before the first comma of the display name is compared.
			var   values = args.Name.Split( ',' );
			if ( values[0] != this.currentDllName )
			{
				return  null;
			}
			return  Assembly.LoadFile( this.currentFolderPath + @"\" + this.currentDllName + ".dll");
		}

	}

}
