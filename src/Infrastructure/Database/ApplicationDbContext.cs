using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using PdfCenter.Infrastructure.Database.DTO;

namespace PdfCenter.Infrastructure.Database
{
	/// <summary>
	/// The host application's SQLite database, opened from the file path it is given. The host
	/// makes the database; this context only reads it.
	/// </summary>
	public class ApplicationDbContext : DbContext
	{
		private readonly string databaseLocation;

		public ApplicationDbContext(string databaseLocation)
		{
			this.databaseLocation = databaseLocation;
		}

		public DbSet<DiagnosisFile> DiagnosisFiles { get; set; }
		public DbSet<Note> Notes { get; set; }
		public DbSet<UserSettings> UserSettings { get; set; }

		protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
		{
			optionsBuilder.UseSqlite(new SqliteConnectionStringBuilder { DataSource = databaseLocation }.ToString());
		}
	}
}
