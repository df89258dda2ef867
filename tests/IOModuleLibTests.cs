/*
 * Checks the stage-box card catalogue that CStageBoxCardInfo.vPopulateStageCardInfo fills: every
 * card the menu offers must be present with a name, each card must be one or two slots wide, and
 * channel counts must stay within 0 to 64 with at least one channel. A final test pins the exact
 * set of cards with adjustable channel counts and their maximums. Each test builds its own
 * dictionary through dictCatalogue, so the tests share no state.
 */
using System.Collections.Generic;
using System.Linq;
using IOModuleLib.Common;
using nsTxlaD21;
using Xunit;

namespace VirtualExpression.Tests
{
    /// <summary>
    /// The stage-box card catalogue that the stage box's menu, placement, range numbering
    /// and channel pull-down read.
    /// </summary>
    public class IOModuleLibTests
    {
        /// <summary>
        /// A new, empty dictionary is handed to the populate call on each use, so a test cannot see
        /// changes made by another test.
        /// </summary>
        private static Dictionary<EStageRackCardID, CStageBoxCardInfo> dictCatalogue()
        {
            Dictionary<EStageRackCardID, CStageBoxCardInfo> dictCards = new Dictionary<EStageRackCardID, CStageBoxCardInfo>();
            CStageBoxCardInfo.vPopulateStageCardInfo(dictCards);
            return dictCards;
        }

        [Fact]
        public void EveryCardTheStageBoxMenuOffersIsInTheCatalogue()
        {
            // These are the cards the stage box menu can offer; each one must resolve in the
            // catalogue.
            EStageRackCardID[] arrMenuCards =
            {
                EStageRackCardID.ID_STAGEBOX_MIC, EStageRackCardID.ID_STAGEBOX_LINE_OUT, EStageRackCardID.ID_STAGEBOX_AES_IN,
                EStageRackCardID.ID_STAGEBOX_AES_OUT, EStageRackCardID.ID_COBRANET_STAGEBOX, EStageRackCardID.ID_ANX_RPO16_STAGEBOX,
                EStageRackCardID.ID_VI1_MIC, EStageRackCardID.ID_VI1_LINE_OUT, EStageRackCardID.ID_VI1_AES_LINE_OUT,
                EStageRackCardID.ID_AES_SFC_IN, EStageRackCardID.ID_ANALOG_LINE_OUT, EStageRackCardID.ID_ANALOG_LINE_IN,
                EStageRackCardID.ID_MADI, EStageRackCardID.ID_COBRANET, EStageRackCardID.ID_ANX_RPO16,
                EStageRackCardID.ID_ADAT_16, EStageRackCardID.ID_TDIF_16, EStageRackCardID.ID_SDI_DEEMBEDDER,
                EStageRackCardID.ID_DOLBYE_DOUBLE_MODULE, EStageRackCardID.ID_MIC_ODD_INSERT, EStageRackCardID.ID_MIC_ODD,
                EStageRackCardID.ID_MIC_EVEN_INSERT, EStageRackCardID.ID_MIC_EVEN, EStageRackCardID.ID_SDI
            };
            Dictionary<EStageRackCardID, CStageBoxCardInfo> dictCards = dictCatalogue();

            // A card passes only if its key is present and its CardName is neither null nor empty.
            // The enum name is the assertion message, so a failure names the missing card.
            Assert.All(arrMenuCards, eCard => Assert.True(dictCards.ContainsKey(eCard) && !string.IsNullOrEmpty(dictCards[eCard].CardName), eCard.ToString()));
        }

        [Fact]
        public void EveryCardIsSingleOrDoubleWidth()
        {
            // Placement refuses width 2 on odd letters and the display spans any width but 1 over two slots.
            Assert.All(dictCatalogue().Values, cCard => Assert.Contains(cCard.CardWidth, new[] { 1, 2 }));
        }

        [Fact]
        public void EveryCardHasChannelsWithinTheSixtyFourNumbers()
        {
            // The range numbering caps at 64, and a card with no channel in either direction is removed.
            Assert.All(dictCatalogue().Values, cCard =>
            {
                // Both bounds are inclusive: a card may have no inputs, or exactly 64.
                Assert.InRange(cCard.InputChannels, 0, 64);
                Assert.InRange(cCard.OutputChannels, 0, 64);
                // This rules out a card with zero channels in both directions; the card name is
                // the message shown on failure.
                Assert.True(cCard.InputChannels + cCard.OutputChannels > 0, cCard.CardName);
            });
        }

        [Fact]
        public void AdjustableCardsAreMadiAndCobraNetWithThePullDownMaximum()
        {
            // The channel pull-down offers up to 64 for MADI and up to 32 for every other adjustable card.
            Dictionary<EStageRackCardID, CStageBoxCardInfo> dictCards = dictCatalogue();

            // OrderBy sorts by the enum's underlying value, so the expected list must be written
            // in enum order. An adjustable card that is added or removed fails this assertion.
            Assert.Equal(new List<EStageRackCardID> { EStageRackCardID.ID_MADI, EStageRackCardID.ID_COBRANET, EStageRackCardID.ID_COBRANET_STAGEBOX },
                dictCards.Where(card => card.Value.AdjustableEnabledChannelCount).Select(card => card.Key).OrderBy(eCard => eCard).ToList());
            Assert.All(dictCards.Where(card => card.Value.AdjustableEnabledChannelCount), card =>
            {
                // Input and output counts must both equal the maximum, so MADI must have 64
                // channels each way and each CobraNet card 32.
                int nMaximum = card.Key == EStageRackCardID.ID_MADI ? 64 : 32;
                Assert.Equal(nMaximum, card.Value.InputChannels);
                Assert.Equal(nMaximum, card.Value.OutputChannels);
            });
        }
    }
}
