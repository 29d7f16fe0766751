/*
 * Records one login of a user: the IP, an optional location, the login time and whether it ended
 * in logout. The Column orders fix the column layout, and MaxLength caps the two text columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelroTra.Models.Users
{
    public class AuthUserLoginInfo
    {
        [Column(Order = 1)]
        public string Id { get; set; }

        [MaxLength(50)]
        [Column(Order = 2)]
        public string Ip { get; set; }

        [MaxLength(300)]
        [Column(Order = 3)]
        public string? Location { get; set; }

        [Column(Order = 4)]
        public long LoginDate { get; set; }

        [Column(Order = 5)]
        public bool LogOut { get; set; }

        [Required]
        [Column(Order = 6)]
        public string UserId { get; set; }

        public User User { get; set; }
    }
}
