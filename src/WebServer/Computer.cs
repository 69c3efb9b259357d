/*
 * Plain data holder for a registered computer. RegisterComputer sends one with only LocationId and
 * ComputerName filled as its JSON POST body, and reads the service's JSON reply back into one,
 * keeping its ComputerId on disk.
 */
namespace WebServer
{
    /// <summary>
    /// Computer class for vts/Computer rest service.
    /// </summary>
    public class Computer
    {
        public int ComputerKey { get; set; }
        /// <summary>
        /// RegisterComputer caches this value in Computer.txt and passes it on to the log grabber
        /// config.
        /// </summary>
        public string ComputerId { get; set; }
        public string ComputerName { get; set; }
        public int LocationKey { get; set; }
        public string LocationId { get; set; }
        public string LocationName { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public bool Frozen { get; set; }
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public int ForceQuarantineTypeId { get; set; }
        public int DeveloperId { get; set; }
        public string DeveloperName { get; set; }
        public int NoteId { get; set; }
        public string Note { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public System.DateTime UpdatedOn { get; set; }
        public bool Active { get; set; }
        public bool Deleted { get; set; }
    }
}
