/*
 * Shows the path saved by the previous run, then prints each existing argument's size and saves
 * its full path, so the last existing name wins; missing names get an error box.
 */
using System;
using System.IO;

namespace AK_PDF_Editor
{
    static class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Last file: " + Common.GetRegistry("LastFile"));
            foreach (string Name in args)
            {
                if (File.Exists(Name))
                {
                    Console.WriteLine(Name + ": " + Common.FileSize(new FileInfo(Name).Length));
                    Common.SetRegistry("LastFile", Path.GetFullPath(Name));
                }
                else
                    Common.ShowError("No such file: " + Name);
            }
            Common.ShowMsg(args.Length + " file names checked.");
        }
    }
}
