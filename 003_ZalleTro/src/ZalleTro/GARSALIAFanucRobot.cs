namespace ZalleTro
{
    /// <summary>
    /// One real robot of the neighbourhood as ListRealRobots reports it.
    /// </summary>
    public class GARSALIAFanucRobot
    {
        public string PathStr;
        public string NameStr;
        public string IpStr;
    }
}
