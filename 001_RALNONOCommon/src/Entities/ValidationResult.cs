/*
 * Pairs one entity of a reference type with the Results flags reported for it; the parameterless
 * constructor leaves Entity null and Results at the enum's default value.
 */
using RALNONO.Common.CollectiveService.Contract.Communication;
namespace RALNONO.Common.Entities
{
    public class ValidationResult<T> where T:class
    {
        public ValidationResult()
        {

        }

        public ValidationResult(T entity, Results results)
        {
            Entity = entity;
            Results = results;
        }

        public T Entity { get; set; }
        public Results Results { get; set; }
    }
}
