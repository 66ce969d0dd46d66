// Stand-in for Unity's UnityEngine.SocialPlatforms interfaces (the engine is not on this machine): the types that
// DelegateFactory's Action<...[]> callbacks name, without members.
namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
    }

    public interface IAchievementDescription
    {
    }

    public interface IAchievement
    {
    }

    public interface IScore
    {
    }
}
