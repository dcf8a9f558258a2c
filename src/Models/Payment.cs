namespace TheChefDay.Models
{
    public class Payment
    {
        public int PaymentID { get; set; }
    }
}
