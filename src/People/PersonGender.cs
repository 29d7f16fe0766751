using System.ComponentModel.DataAnnotations;

namespace MelroTra.Models.People;

public class PersonGender
{
    public PersonGender(int Id = 1)
    {
        this.Id = Id;
    }

    [Key]
    public int Id { get; set; }
    public string Value { get; set; }

    public ICollection<PersonInformation> PersonInformation { get; set; } = new List<PersonInformation>();
}
