using System;
using PdfCenter.Domain.Model.Enum;

namespace PdfCenter.Infrastructure.Database.DTO
{
	/// <summary>
	/// A document the host application received, with the states it has reached since.
	/// </summary>
	public class DiagnosisFile
	{
		public int Id { get; set; }
		public DateTime ReceivedDate { get; set; }
		public DiagnosisFileType DiagnosisFileType { get; set; }
		public PrintState PrintedState { get; set; }
		public CollectState CollectedState { get; set; }
		public UploadState UploadState { get; set; }
		public SaveState SavedState { get; set; }
	}
}
