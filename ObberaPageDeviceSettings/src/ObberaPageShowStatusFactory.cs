namespace Obbera.Page
{
    /// <summary>
    /// One status view serves every logger family; what a family lacks, its status hides.
    /// </summary>
    public class ObberaPageShowStatusFactory : IObberaPageShowStatusFactory
    {
        public IObberaPageShowStatus GetView(string deviceFamilyType)
        {
            return new ObberaPageShowStatus(deviceFamilyType);
        }
    }
}
