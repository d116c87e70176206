/*
 * ResponeBase subclass for NeutralHeroRecruit that declares no extra fields.
 */
namespace Game.Respone
{
    public class NeutralHeroRecruitRespone : ResponeBase
    {
    }
}
