/*
 * Three small contracts: whether an entity can be translated, a deep change check against another
 * instance, and a new flag.
 */
namespace RALNONO.Common.Interfaces
{
    public interface IIsEntityTranslatable
    {
        bool IsTranslatable();
    }


    public interface IHasDeepChangeCheck<T>
    {
        bool CheckDeepChange(T entity);
    }



    public interface IHasNew
    {
        bool IsNew { get; set; }
    }
}
