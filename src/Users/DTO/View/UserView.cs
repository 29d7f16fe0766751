/*
 * View models for user listings. UsersViewModel carries one page of users plus the total count,
 * and UserViewModel is the mapped shape of a single User.
 */
using MelroTra.Models.People.DTO.View;

namespace MelroTra.Models.Users.DTO.View;

public class UsersViewModel
{
    public int TotalCounter { get; set; }
    public List<UserViewModel> Users { get; set; } = new();
}

public class UserViewModel
{
    /// <summary>
    /// Starts Person as an empty view model because UserMapProfile ignores it, so it is never null
    /// before a caller fills it.
    /// </summary>
    public UserViewModel()
    {
        this.Person = new PersonViewModel();
    }

    public string Id { get; set; }

    public string UserName { get; set; }

    public string Email { get; set; }

    public string ProfileImgUrl { get; set; }

    public long RegisterDate { get; set; }

    public ICollection<string> Roles { get; set; } = new List<string>();

    public string? EvmAddress { get; set; }
    public string? BtcAddress { get; set; }

    public UserViewModel? Affiliate { get; set; }
    
    public bool IsBlocked { get; set; }

    public string BlockReason { get; set; }

    public PersonViewModel Person { get; set; }
}
