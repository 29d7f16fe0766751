/*
 * Shapes the person data that the example fills and prints: name, gender, phone and birth date,
 * plus address.
 */
namespace MelroTra.Models.People.DTO.View;

public class PersonViewModel
{
    /// <summary>
    /// Both parts start as empty objects, so a new view holds no null here unless a caller assigns
    /// one.
    /// </summary>
    public PersonInformationViewModel PersonInformation { get; set; } = new();

    public PersonAddressViewModel PersonAddress { get; set; } = new();
}

public class PersonInformationViewModel
{
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Names { get; set; }
    public int? GenderId { get; set; }
    public string? PhoneNumber { get; set; }
    public long BirthDate { get; set; }
}

public class PersonAddressViewModel
{
    public string? Country { get; set; }
    public string? City { get; set; }
    public string? Street { get; set; }
    public int? PostCode { get; set; }
}
