/*
 * Entity listing email values by int key, with Email required.
 */
using System.ComponentModel.DataAnnotations;

namespace MelroTra.Models.Users;

public class UserDispolsableEmail
{
    [Key]
    public int Id { get; set; }

    [Required]
    public string Email { get; set; }
}
