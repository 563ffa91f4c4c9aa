/*
 * Value type holding a set of UI layers as bits of one int, one bit per layer value; a default
 * instance is empty. Layer values must stay below 32, since C# takes int shift counts modulo 32.
 * ToString names each set layer from UILayer_Min up to but excluding UILayer_Max, each followed by
 * a space.
 */
namespace Unique.UIEngine
{
    public struct UILayerMask
    {
        public void AddMask(UILayer layer)
        {
            int index1 = 1 << (byte)layer;
            _value |= index1;
        }

        public void RemoveMask(UILayer layer)
        {
            int index1 = 1 << (byte)layer;
            _value &= ~index1;
        }

        public bool CheckLayer(UILayer layer)
        {
            int index1 = 1 << (byte)layer;
            return (_value & index1) != 0;
        }

        public override string ToString()
        {
            int layerstart = (int)UILayer.UILayer_Min;
            int layerend = (int)UILayer.UILayer_Max;
            string s = string.Empty;
            for (int layer = layerstart; layer < layerend; layer++)
            {
                if ((_value & (1 << layer)) != 0)
                {
                    UILayer uilayer = (UILayer)layer;
                    s += uilayer + " ";
                }
            }
            return s;
        }

        private int _value;
    }
}
