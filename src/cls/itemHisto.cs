/*
 * Name and file path pair for one history entry.
 */
namespace GALNETIX.cls
{
    public class itemHisto
    {
        public string nome { get; set; }
        public string filename { get; set; }
    }
}
