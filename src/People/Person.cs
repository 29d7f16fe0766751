/*
 * Builds a person and its detail records. The full constructor creates one PersonInformation, one
 * PersonAddress and one PersonSocialProfiles, each with its own GUID Id and a PersonId pointing
 * back to this person. It then copies their Ids into this record's matching Id fields.
 */
namespace MelroTra.Models.People;

public class Person
{
    /// <summary>
    /// Only assigns Id, so the three child records and their Id fields stay null.
    /// </summary>
    public Person()
    {
        this.Id = Guid.NewGuid()
                      .ToString();
    }

    public Person(string firstName, string lastName, string phoneNumber, string country, int genderId = 1)
    {
        this.Id = Guid.NewGuid()
                      .ToString();
        // Id must already be set here because each child copies it. genderId defaults to 1, the
        // same default Id that PersonGender uses.
        this.PersonInformation = new PersonInformation(this.Id)
        {
            FirstName = firstName, LastName = lastName, PhoneNumber = phoneNumber, PersonId = this.Id, GenderId
                = genderId
        };
        this.PersongInformationId = this.PersonInformation.Id;

        this.PersonAddress = new PersonAddress(this.Id)
        {
            Country = country,
            PersonId = this.Id
        };
        this.PersonAddressId = this.PersonAddress.Id;

        this.PersonSocialProfiles = new PersonSocialProfiles(this.Id)
        {
            PersonId = this.Id
        };
        this.PersonSocialProfilesId = this.PersonSocialProfiles.Id;
    }

    public string Id { get; set; }

    public string PersongInformationId { get; set; }
    public PersonInformation PersonInformation { get; set; }

    public string PersonAddressId { get; set; }
    public PersonAddress PersonAddress { get; set; }
    public string PersonSocialProfilesId { get; set; }
    public PersonSocialProfiles PersonSocialProfiles { get; set; }
    public string UserId { get; set; }
    public Users.User User { get; set; }
}
