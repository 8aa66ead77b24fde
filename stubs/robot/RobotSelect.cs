// Stand-in for the robot controller's PC interface: the robot selection dialog. It shows no window
// and answers with the first real robot of the collection it is shown, or null when there is none.
namespace RobotStub
{
    using System.Linq;
    using System.Runtime.InteropServices;
    using FRRNSelect;
    using QuaneMexNeighborhood;

    [ProgId("FRRNSelect.FRURNSelect")]
    public class RobotSelect : FRURNSelect
    {
        public string Caption { get; set; }

        public object ShowSelect(ref object vobjInitSelection) => FirstRealRobot(vobjInitSelection as FRCRNRobots);

        private static FRCRNRealRobot FirstRealRobot(FRCRNRobots robots) =>
            robots?.Cast<object>().Select(item => item as FRCRNRealRobot ?? FirstRealRobot(item as FRCRNRobots)).FirstOrDefault(robot => robot != null);
    }
}
