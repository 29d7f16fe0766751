/*
 * Stores a person's optional address parts. Both constructors give a new GUID string Id, and the
 * second also links the address to its Person by PersonId.
 */
namespace MelroTra.Models.People;

public class PersonAddress
{
    public PersonAddress()
    {
        this.Id = Guid.NewGuid()
                      .ToString();
    }

    public PersonAddress(string personId)
    {
        this.Id = Guid.NewGuid()
                      .ToString();
        this.PersonId = personId;
    }

    public string Id { get; set; }
    public string? Country { get; set; }

    public string? City { get; set; }

    public string? Street { get; set; }

    public int? PostCode { get; set; }
    public string PersonId { get; set; }
    public Person Person { get; set; }
}
