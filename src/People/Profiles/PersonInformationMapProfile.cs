/*
 * Registers a two-way AutoMapper map between PersonInformation and its view model, matching
 * properties by name.
 */
using AutoMapper;
using MelroTra.Models.People.DTO.View;

namespace MelroTra.Models.People.Profiles;

public class PersonInformationMapProfile : Profile
{
    public PersonInformationMapProfile()
    {
        this.CreateMap<PersonInformation, PersonInformationViewModel>()
            .ReverseMap();
    }
}
