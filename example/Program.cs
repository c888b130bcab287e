/*
 * Opens the scale on the COM number given as the first argument, reads one weight and prints it.
 */
using System;

namespace Exemplo
{
    class Program
    {
        static int Main(string[] args)
        {
            IT_ABS.DLL_BALANCA balanca = new TLD_8217.TLD_8217();
            if (!balanca.AbrirPorta(int.Parse(args[0])))
            {
                Console.WriteLine("A porta não abriu.");
                return 1;
            }
            // Three attempts are allowed, and the exit code is 0 only when a weight was read.
            bool pesou = balanca.PegarPeso(out decimal Peso, 3);
            balanca.FecharPorta();
            Console.WriteLine(pesou ? Peso + " kg" : "Sem peso.");
            return pesou ? 0 : 1;
        }
    }
}
