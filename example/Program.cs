using System;
using System.Threading;
using GaoKao;

namespace Example
{
    /// <summary>
    /// Calls a few of the helpers that the forms share and prints what they return.
    /// </summary>
    class Program
    {
        static void Main()
        {
            Console.WriteLine("GetTiClass(\"1\"): " + Tool.GetTiClass("1"));
            Console.WriteLine("AboutUs: " + Tool.AboutUs());
            Console.WriteLine("GetSkin: " + Tool.GetSkin());
            Console.WriteLine("GeMeiRi: " + Tool.GeMeiRi());
            Console.WriteLine("GetCpu: " + Tool.GetCpu());
            Console.WriteLine("Isreg: " + Tool.Isreg());
            Tool.PlaySoundRight();
            // The sound plays on another thread: wait for it before the program ends.
            Thread.Sleep(2000);
        }
    }
}
