/*
 * Stores optional contact handles for a person on social and messaging services, one nullable
 * string per service. Every instance gets a new GUID string Id. The personId constructor also sets
 * the back-reference to the owning Person.
 */
namespace MelroTra.Models.People;

public class PersonSocialProfiles
{
    public PersonSocialProfiles()
    {
        this.Id = Guid.NewGuid()
                      .ToString();
    }

    public PersonSocialProfiles(string personId)
    {
        this.Id = Guid.NewGuid()
                      .ToString();
        this.PersonId = personId;
    }

    public string Id { get; set; }
    public string? FacebookProfile { get; set; }
    public string? LinkedinProfile { get; set; }
    public string? TwitterProfile { get; set; }
    public string? Messenger { get; set; }
    public string? Telegram { get; set; }
    public string? Viber { get; set; }
    public string? WhatsApp { get; set; }
    public string? Discord { get; set; }
    public string? Slack { get; set; }
    public string PersonId { get; set; }
    public Person Person { get; set; }
}
