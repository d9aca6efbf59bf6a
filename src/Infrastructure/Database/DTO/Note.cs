using System;

namespace PdfCenter.Infrastructure.Database.DTO
{
	/// <summary>
	/// A note kept by the host application; only its last update time is read.
	/// </summary>
	public class Note
	{
		public int Id { get; set; }
		public DateTime UpdatedAt { get; set; }
	}
}
