/*
 * Holds four string properties with no behaviour.
 */
namespace Operator.Website.NativeApp.Resources.Helpers
{
	public class RenvavexRegisterFinishResponse
	{
		public string Command { get; set; }
		public string UserId { get; set; }
		public string Montant { get; set; }
		public string CodePromo { get; set; }
	}
}
