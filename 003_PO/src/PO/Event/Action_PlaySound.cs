/*
 * Starts a sound at the position of a named area from AreaManager. Setup reads the sound name and
 * the area name, and an error with both names is logged when the area is not found.
 */
namespace PO.Event
{
    public sealed class Action_PlaySound : Action
    {
        private string _sound_name = string.Empty;
        private string _areaName = string.Empty;

        protected override void _SetupParameter()
        {
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _sound_name);

            Helper.ConvertToAreaName(_GetParameter(ParamIdx._2), ref _areaName);
        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            Area area = Singleton<AreaManager>.Instance.getArea<Area>(_areaName);
            if (area != null)
            {
                // No parent object is passed, so only the area's position places the sound.
                SoundHelper.startSound(_sound_name,  null,  area.getPosition(), false, 0, true, true);
            }
            else
            {
                Logger.error("이벤트시스템에서 사운드 위치를 잡을 object 를 찾을수 없다. : sound:{0}/object:{1} ", _sound_name, _areaName );
            }
        }
    }
}
