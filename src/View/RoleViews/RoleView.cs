/*
 * Flat role data, Id and Name, mapped from Role by RoleMapProfile.
 */
namespace MelroTra.Models.View.RoleViews;

public class RoleView
{
    public string Id { get; set; }
    public string Name { get; set; }
}
