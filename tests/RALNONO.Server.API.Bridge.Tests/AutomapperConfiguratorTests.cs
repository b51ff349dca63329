/*
 * Checks that mapping an API cardholder DTO onto a cardholder already held by the Bridge updates
 * its plain fields and access-group lists but keeps the stored security group and personal detail
 * objects. The mapper is built once per test-class instance from the Bridge's AutoMapper
 * configuration. The test uses the overlay form, Map(source, destination).
 */
using RALNONO.Server.API.Interface.Dto;
using Xunit;
using Cardholder = RALNONO.Server.API.Bridge.Cardholders.Cardholder;
using CardholderPersonalDetail = RALNONO.Server.API.Bridge.Cardholders.CardholderPersonalDetail;
using SecurityGroup = RALNONO.Server.API.Bridge.Cardholders.SecurityGroup;

namespace RALNONO.Server.API.Bridge.Tests
{
    public class AutomapperConfiguratorTests
    {
        private readonly AutoMapper.IMapper _mapper = AutomapperConfigurator.GetAutomapperConfiguraration().CreateMapper();

        [Fact]
        public void Patch_overlays_the_dto_on_the_stored_cardholder()
        {
            var storedGroup = new SecurityGroup();
            var storedDetail = new CardholderPersonalDetail();
            var stored = new Cardholder { FirstName = "Old", SecurityGroup = storedGroup, CardholderPersonalDetail = storedDetail };
            var dto = new API_Cardholder
            {
                FirstName = "Ann",
                LastName = "Lee",
                AccessGroupUIDs = "0b6f3c3e-1c7a-4d59-9a43-2f1d7f0e8a11;5d2a9e4b-7f6c-4b1e-8c3d-9a0b1c2d3e4f",
                LiftAccessGroupUIDs = "c1d2e3f4-a5b6-4c7d-8e9f-0a1b2c3d4e5f",
                SecurityGroup = new API_SecurityGroup(),
                CardholderPersonalDetail = null,
            };

            // Map with a destination writes into stored instead of creating a new object, which is
            // what lets the Assert.Same checks compare references.
            _mapper.Map(dto, stored);

            Assert.Equal("Ann", stored.FirstName);
            // The semicolon-separated UID strings are expected to be copied unchanged.
            Assert.Equal(dto.AccessGroupUIDs, stored.AccessGroupUIDs);
            Assert.Equal(dto.LiftAccessGroupUIDs, stored.LiftAccessGroupUIDs);
            // The DTO never replaces the server's security group, nor a personal detail it lacks.
            Assert.Same(storedGroup, stored.SecurityGroup);
            Assert.Same(storedDetail, stored.CardholderPersonalDetail);

        }
    }
}
