/*
 * Prints customer 17's item totals summed per invoice year and month, oldest first, as
 * tab-separated lines, then waits for a key press.
 */
using System;
using System.Linq;
using AluraTunesData;

namespace Aula5
{
    class Program
    {
        static void Main(string[] args)
        {
            int clienteId = 17;

            using (var context = new AluraTunesEntities())
            {

                // Grouping on both Year and Month keeps March of two different years apart, and
                // each group's Total values are summed.
                var totaisMensais = context.ps_Itens_Por_Cliente(clienteId)
                    .GroupBy(v => new { v.DataNotaFiscal.Year, v.DataNotaFiscal.Month })
                    .OrderBy(agrupado => agrupado.Key.Year)
                    .ThenBy(agrupado => agrupado.Key.Month)
                    .Select(agrupado => new { agrupado.Key.Year, agrupado.Key.Month, Total = agrupado.Sum(a => a.Total) });

                    foreach (var t in totaisMensais)
                    {
                        // Columns are year, month and total.
                        Console.WriteLine("{0}\t{1}\t{2}", t.Year, t.Month, t.Total);
                    }
            } 

            Console.ReadKey();
        }
    }
}
