/*
 * Pairs a VS with a description; ToString joins them with "|#|", writing null as empty.
 */
namespace BrireDex.Business.Model.Data
{
	public class DZDPNVSListItem
	{
		public string VS { get; set; }

		public string Description { get; set; }

        public override string ToString()
        {
            return string.Format("{0}|#|{1}", VS ?? string.Empty, Description??string.Empty);
        }
		
	}
}
