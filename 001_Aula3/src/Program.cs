/*
 * Lists employees by birth month: for each month 1 to 12 it queries the context for employees born
 * that month, sorted by day, and prints them under a month heading.
 */
using AluraTunesData;
using System;
using System.Linq;

namespace Aula3
{
    class Program
    {
        static void Main(string[] args)
        {
            using (var context = new AluraTunesEntities())
            {
                int mesAniversario = 1;

                while (mesAniversario <= 12)
                {
                    Console.WriteLine("Mês: {0}", mesAniversario);
                    var funcionarios = context.Funcionarios
                        .Where(f => f.DataNascimento.Value.Month == mesAniversario)
                        .OrderBy(f => f.DataNascimento.Value.Month)
                        .ThenBy(f => f.DataNascimento.Value.Day)
                        .ToList();
                    // The increment comes after ToList runs the query, so each query filters on
                    // the current month value.
                    mesAniversario++;
                    foreach(var f in funcionarios)
                    {
                        // For example, a birth date of 5 March prints as "05/03".
                        Console.WriteLine("{0:dd/MM}\t{1} {2}", f.DataNascimento, f.PrimeiroNome, f.Sobrenome);
                    }

                }

                Console.ReadKey();
            }
        }
    }
}
