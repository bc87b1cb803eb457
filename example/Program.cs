using System;
using System.Windows.Forms;

namespace PELDEBEX.Client.Icon.Example
{
    /// <summary>
    /// Prints the shell icon indexes and the file type of each file named on the command line,
    /// then the image count and size of each fixed icon list.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            foreach (string file in args)
            {
                int small = ShellIconList.InstanceOf().AddIcon(file);
                int large = ShellLargeIconList.Instance.AddIcon(file);
                string type = ShellIconList.InstanceOf().GetFileType(file) ?? "no file type registered";
                Console.WriteLine($"{file}: ShellIconList {small}, ShellLargeIconList {large}, {type}");
            }
            Print(nameof(ControlIconList), ControlIconList.ImageList);
            Print(nameof(Control32IconList), Control32IconList.ImageList);
            Print(nameof(Control96IconList), Control96IconList.ImageList);
            Print(nameof(CommunicatorIconList), CommunicatorIconList.ImageList);
            Print(nameof(SkypeIconList), SkypeIconList.ImageList);
        }

        private static void Print(string name, ImageList list)
        {
            Console.WriteLine($"{name}: {list.Images.Count} images of {list.ImageSize.Width}x{list.ImageSize.Height} px");
        }
    }
}
