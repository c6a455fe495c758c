using Entities;

namespace Worker
{
    public interface IApplicationControler
    {
        UserEntity getUser();
        void HardLogOut();
    }
}
