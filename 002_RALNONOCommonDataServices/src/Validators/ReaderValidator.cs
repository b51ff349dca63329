/*
 * Checks that neither output assigned to a reader has a weekly program, querying a fresh output
 * repository built from a shared static factory.
 */
using RALNONO.Common.Entities;
using System.Linq;

namespace RALNONO.Common.Data.Services.Validators
{
    public class ReaderValidator
    {
        private static RALNONO.Common.Interfaces.Repositories.IRepositoryFactory _repositoryFactory = new RALNONO.Common.Dal.RepositoryFactory();

        /// <summary>
        /// Проверка на наличие/отсутствие Weekly programs в каналах управления
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static bool CheckReaderOutputsValidity(Reader reader)
        {
            // A reader with no outputs is valid without touching the repository.
            if (reader.FirstOutputUID != null || reader.SecondOutputUID != null)
            {
                using (var tmpRepository = _repositoryFactory.CreateOutputRepository())
                {
                    if(reader.FirstOutputUID != null)
                    {
                        // Loads the output by UID; First throws if none matches.
                        var output = tmpRepository.Query(o => o.UID == reader.FirstOutputUID.Value).First();
                        // Example: if the first output has a weekly program, false is returned and
                        // the second output is never queried.
                        if(output.WeeklyProgramUID != null)
                        {
                            return false;
                        }
                    }

                    if (reader.SecondOutputUID != null)
                    {
                        // Reached only when the first output is absent or has no weekly program.
                        var output = tmpRepository.Query(o => o.UID == reader.SecondOutputUID.Value).First();
                        if (output.WeeklyProgramUID != null)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }
    }
}
