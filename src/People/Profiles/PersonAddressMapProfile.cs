/*
 * Registers a two-way AutoMapper map between PersonAddress and its view model, matching properties
 * by name.
 */
using AutoMapper;
using MelroTra.Models.People.DTO.View;

namespace MelroTra.Models.People.Profiles;

public class PersonAddressMapProfile : Profile
{
    public PersonAddressMapProfile()
    {
        this.CreateMap<PersonAddress, PersonAddressViewModel>()
            .ReverseMap();
    }
}
