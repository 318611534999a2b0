namespace Example
{
    using System;
    using System.Windows.Forms;
    using Neo.ApplicationFramework.Generated;

    /// <summary>
    /// Stand-in for the operator-panel runtime that loads these classes: it loads the menu tree,
    /// writes it out, and runs the About dialog until OK closes it, as the panel does.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            rowObject root = new rowObject(true);
            Console.Write(root.init(false, args.Length > 0 ? args[0] : null));
            Write(root.getCurrPage(), 0);

            if (Application.OpenForms.Count > 0)
                Application.Run(Application.OpenForms[0]);
        }

        static void Write(rowObject page, int level)
        {
            for (int n = 0; n <= page.subRowObjectLast(); n++)
            {
                if (page.subRowObjectExists(n))
                {
                    rowObject sub = page.subRowObject[n];
                    Console.WriteLine(new string(' ', 2 * level) + sub.Index + " " + sub.Text);
                    Write(sub, level + 1);
                }
            }
        }
    }
}
