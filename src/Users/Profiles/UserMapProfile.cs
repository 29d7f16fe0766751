/*
 * Maps User to UserViewModel. Role names come from each UserRole's Role, and the two address
 * fields read User's derived address properties, which throw when Person is not loaded. Affiliate
 * and Person are left for callers to fill, and the reverse map also skips Person.
 */
using AutoMapper;
using MelroTra.Models.People.DTO.View;
using MelroTra.Models.Users.DTO.View;

namespace MelroTra.Models.Users.Profiles;

public class UserMapProfile : Profile
{
    public UserMapProfile()
    {
        this.CreateMap<User, UserViewModel>()
            .ForMember(ur => ur.Roles, conf => conf.MapFrom(ur => ur.UserRoles.Select(r => r.Role.Name)))
            .ForMember(ea => ea.EvmAddress, conf => conf.MapFrom(u => u.EthereumAddress))
            .ForMember(ba => ba.BtcAddress, conf => conf.MapFrom(u => u.BitcoinAddress))
            .ForMember(af => af.Affiliate, conf => conf.Ignore())
            .ForMember(p => p.Person, conf => conf.Ignore())
            .ReverseMap()
            .ForMember(p => p.Person, conf => conf.Ignore());
    }
}
