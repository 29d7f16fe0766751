/*
 * Holds a person's name, phone, gender and birth date, linked to Person by PersonId. Each
 * constructor gives it a new GUID string Id.
 */
namespace MelroTra.Models.People;

public class PersonInformation
{
    public PersonInformation()
    {
        this.Id = Guid.NewGuid()
                      .ToString();
    }

    public PersonInformation(string personId)
    {
        this.Id = Guid.NewGuid()
                      .ToString();
        this.PersonId =
            personId;
    }

    public string Id { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public int? GenderId { get; set; }
    public PersonGender? Gender { get; set; }
    public string? PhoneNumber { get; set; }

    public bool PhoneNumberConfirmed { get; set; }
    public long BirthDate { get; set; }
    public string PersonId { get; set; }
    public Person Person { get; set; }

    /// <summary>
    /// Joins first and last name with a space. A null part becomes empty, so when both are null the
    /// result is a single space.
    /// </summary>
    public string? Names
    {
        get { return FirstName + " " + LastName; }
    }
}
