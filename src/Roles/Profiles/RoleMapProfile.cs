/*
 * Registers a two-way AutoMapper map between Role and RoleView.
 */
using AutoMapper;
using MelroTra.Models.View.RoleViews;

namespace MelroTra.Models.Roles.Profiles;

public class RoleMapProfile : Profile
{
    public RoleMapProfile()
    {
        this.CreateMap<Role, RoleView>()
            .ReverseMap();
    }
}
