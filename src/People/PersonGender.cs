/*
 * Lookup row for genders with an explicit int key, defaulting to 1, plus the PersonInformation
 * rows that use it.
 */
using System.ComponentModel.DataAnnotations;

namespace MelroTra.Models.People;

public class PersonGender
{
    public PersonGender(int id = 1)
    {
        this.Id = id;
    }

    [Key]
    public int Id { get; set; }
    public string Value { get; set; }

    public ICollection<PersonInformation> PersonInformation { get; set; } = new List<PersonInformation>();
}
