/*
 * Maps an EF Core context to PostgreSQL, exposing employees as a set and a per-client database
 * function whose rows become date-and-total records.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace AluraTunesData
{
    public class AluraTunesEntities : DbContext
    {
        public DbSet<Funcionario> Funcionarios { get; set; }

        /// <summary>
        /// The ALURATUNES environment variable wins; the local default applies only when it is
        /// unset.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder options) =>
            options.UseNpgsql(Environment.GetEnvironmentVariable("ALURATUNES")
                ?? "Host=localhost;Database=AluraTunes;Username=postgres;Password=postgres");

        /// <summary>
        /// The interpolated id is sent as a SQL parameter, and the query runs only when enumerated.
        /// </summary>
        public IQueryable<ps_Itens_Por_Cliente_Result> ps_Itens_Por_Cliente(int clienteId) =>
            Database.SqlQuery<ps_Itens_Por_Cliente_Result>($"SELECT * FROM ps_Itens_Por_Cliente({clienteId})");
    }

    public class Funcionario
    {
        public int FuncionarioId { get; set; }
        public string PrimeiroNome { get; set; }
        public string Sobrenome { get; set; }
        public DateTime? DataNascimento { get; set; }
    }

    public class ps_Itens_Por_Cliente_Result
    {
        public DateTime DataNotaFiscal { get; set; }
        public decimal Total { get; set; }
    }
}
