/*
 * Per-type tally: ReceivedDocuments counts every diagnosis file of that type in the history
 * window, PrintedDocuments only the printed ones; ToString feeds verbose logs.
 */
using PdfCenter.Domain.Model.Enum;

namespace MonitoringDataProvider.DTO
{
	public class DiagnosisFileTypeCount
	{
		public DiagnosisFileTypeCount(DiagnosisFileType type, int printedDocuments, int receivedDocuments)
		{
			Type = type;
			PrintedDocuments = printedDocuments;
			ReceivedDocuments = receivedDocuments;
		}

		public int PrintedDocuments { get; }
		public int ReceivedDocuments { get; }
		public DiagnosisFileType Type { get; }
	
		public override string ToString()
		{
			return $"Type: {Type} - Printed: {PrintedDocuments} - Received: {ReceivedDocuments}";
		}
	}
}
