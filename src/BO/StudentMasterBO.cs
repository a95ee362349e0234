namespace SMS.BO
{
    // One student of the school, known by the Gr-No.
    public class StudentMasterBO
    {
        public string GrNo { get; set; }
        public string Name { get; set; }
    }
}
