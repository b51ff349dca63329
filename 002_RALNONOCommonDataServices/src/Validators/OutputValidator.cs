/*
 * Checks whether an output that has a weekly program is still used by any reader, using a
 * short-lived repository from a shared static factory.
 */
using RALNONO.Common.Entities;
using System.Linq;

namespace RALNONO.Common.Data.Services.Validators
{
    public class OutputValidator
    {
        private static RALNONO.Common.Interfaces.Repositories.IRepositoryFactory _repositoryFactory = new RALNONO.Common.Dal.RepositoryFactory();

        /// <summary>
        /// /Проверка на наличие или отсутствие Weekly programs в таблицах форматов доступа и дверей
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        public static bool CheckOutputWeeklyProgramValidity(Output output)
        {
            // An output without a weekly program is valid, and no query runs.
            if (output.WeeklyProgramUID != null)
            {
                using (var tmpRepository = _repositoryFactory.CreateOutputRepository())
                {
                    // Reloads the output with both reader collections included; First throws if no
                    // output has that UID.
                    var tmpOutput = tmpRepository.Query(o => o.UID == output.UID, Output.FirstOutputReadersName, Output.SecondOutputReadersName).First();

                    // Example: a weekly program set and one reader using it as second output gives
                    // false.
                    if (tmpOutput.FirstOutputReaders.Any() || tmpOutput.SecondOutputReaders.Any())
                    {
                        return false;
                    }
                }
            }
             
            return true;
        }
    }
}
