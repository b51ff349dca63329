/*
 * Checks three validator paths that should accept their input without reaching the database. These
 * are an output with no weekly program, a reader that drives no output, and cardholders whose type
 * is a fresh random UID, which the last test expects not to count as visitors.
 */
using System;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Validators;
using RALNONO.Common.Entities;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class ValidatorTests
    {
        [Fact]
        public void An_output_without_a_weekly_program_is_valid_without_asking_the_database()
        {
            // Only UID is set, so every other property keeps its default.
            Assert.True(OutputValidator.CheckOutputWeeklyProgramValidity(new Output { UID = Guid.NewGuid() }));
        }

        [Fact]
        public void A_reader_that_drives_no_output_is_valid_without_asking_the_database()
        {
            Assert.True(ReaderValidator.CheckReaderOutputsValidity(new Reader { UID = Guid.NewGuid() }));
        }

        [Fact]
        public void Deleting_cardholders_that_are_not_visitors_is_not_blocked_by_visits()
        {
            var response = new ServiceResponse();
            // The random CardholderTypeUID matches no type defined elsewhere.
            var cardholders = new[] { new Cardholder { UID = Guid.NewGuid(), CardholderTypeUID = Guid.NewGuid() } };

            // The check is expected to pass and to add no UID to the response's FailedUidList.
            Assert.True(CardholderWebServiceValidator.CheckVisitsVisitorsCardholdersVisitNotStarted(cardholders, response));
            Assert.Empty(response.FailedUidList);
        }
    }
}
