/*
 * Sums file lengths in bytes for one directory, and with recursive set, for all of its
 * subdirectories by recursion.
 */
using System.IO;
using log4net;

namespace Support2
{
	internal class DirectorySizeCalculator
	{
		public static double GetDirectorySize(DirectoryInfo directory, bool recursive)
		{
			double size = 0.0;
			FileInfo[] files = directory.GetFiles();
			for (int i = 0; i < files.Length; i++)
			{
				FileInfo fileInfo = files[i];
				size += fileInfo.Length;
			}
			// Without recursion, files in subdirectories are not counted.
			if (!recursive)
			{
				return size;
			}
			DirectoryInfo[] directories = directory.GetDirectories();
			for (int i = 0; i < directories.Length; i++)
			{
				DirectoryInfo subDirectory = directories[i];
				size += GetDirectorySize(subDirectory, true);
			}
			return size;
		}
	}
}
