/*
 * Test list with five fixed licence notifications; it overrides initialize, so the registry scan
 * in InstalledLicences never runs.
 */
using License;

namespace Notifications
{
    public class MockInstalledLicences:InstalledLicences
    {
        protected override void initialize()
        {
            Add(new TimeLic_Noti(new Apka(new ZWTraffic(), new Ver2020())));
            Add(new TimeLic_Noti(new Apka(new ZWMetric(), new Ver2020())));
            Add(new TimeLic_Noti(new Apka(new ZWNesting(), new Ver2020())));
            Add(new TimeLic_Noti(new Apka(new ZWTextile(), new Ver2020())));
            Add(new TimeLic_Noti(new Apka(new ZWGeo(), new Ver2020())));
        }
    }
}
