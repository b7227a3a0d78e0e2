/*
 * One refresh flag per board or screen. Each starts true, so every page begins marked as needing a
 * refresh; the session token holds one shared instance in MyPages.
 */
namespace SybeLix
{
  public class CMyPage
  {
    public bool bNeedRefreshDisply = true;
  }

  public class CPagesList
  {
    public CMyPage Reservations = new CMyPage();
    public CMyPage Reception = new CMyPage();
    public CMyPage Occupancy = new CMyPage();
    public CMyPage CalendarRooms = new CMyPage();
    public CMyPage PlanningBoard = new CMyPage();
    public CMyPage ActivityBoard = new CMyPage();
    public CMyPage Statistics = new CMyPage();
    public CMyPage WorkersBoard = new CMyPage();
    public CMyPage DayUseBoard = new CMyPage();
    public CMyPage ActvAirPortBoard = new CMyPage();
    public CMyPage AttractionsBoard = new CMyPage();
  }
}
