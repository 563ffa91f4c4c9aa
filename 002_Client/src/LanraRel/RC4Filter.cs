namespace LanraRel
{
    /// <summary>
    /// RC4 stream cipher for the connection, with one state for received bytes and one for sent
    /// bytes; both work on the buffer in place.
    /// </summary>
    public sealed class RC4Filter
    {
        public void setInputKey(byte[] key, int len)
        {
            _input.SetKey(key, len);
        }

        public void setOutputKey(byte[] key, int len)
        {
            _output.SetKey(key, len);
        }

        public void updateInput(byte[] buf, int pos, int len)
        {
            _input.Update(buf, pos, len);
        }

        public void updateOutput(byte[] buf, int pos, int len)
        {
            _output.Update(buf, pos, len);
        }

        /// <summary>
        /// One RC4 key stream (key scheduling, then the generator that XORs bytes).
        /// </summary>
        private sealed class State
        {
            public void SetKey(byte[] key, int len)
            {
                for (int i = 0; i < 256; i++)
                {
                    _s[i] = (byte)i;
                }
                int j = 0;
                for (int i = 0; i < 256; i++)
                {
                    j = (j + _s[i] + key[i % len]) & 0xFF;
                    byte t = _s[i];
                    _s[i] = _s[j];
                    _s[j] = t;
                }
                _i = 0;
                _j = 0;
            }

            public void Update(byte[] buf, int pos, int len)
            {
                for (int k = pos; k < pos + len; k++)
                {
                    _i = (_i + 1) & 0xFF;
                    _j = (_j + _s[_i]) & 0xFF;
                    byte t = _s[_i];
                    _s[_i] = _s[_j];
                    _s[_j] = t;
                    buf[k] ^= _s[(_s[_i] + _s[_j]) & 0xFF];
                }
            }

            private readonly byte[] _s = new byte[256];
            private int _i;
            private int _j;
        }

        private readonly State _input = new State();
        private readonly State _output = new State();
    }
}
