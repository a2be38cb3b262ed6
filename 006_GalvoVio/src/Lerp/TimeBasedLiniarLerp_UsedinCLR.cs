/*
 * Moves a float linearly to a target over a set time.
 */
namespace GalvoVio.Lerp
{
    public class TimeBasedLiniarLerp_UsedinCLR
    {
        public float TargetValue;
        public float Value ;
        float BlendTime;

        public void SetValues(bool SetTargetObly, float _BlendTime, float StartValue, float EndValue)
        {
            TargetValue = EndValue;
            // With SetTargetObly set to true, the current Value is kept, so the move continues
            // from wherever the value is now.
            if (!SetTargetObly)
                Value = StartValue;

            BlendTime = _BlendTime;

        }

        public void SetValues(float Value)
        {
            TargetValue = Value;
            this.Value = Value;
    
        }
        public void UpdateTimeBasedLinearLerp(float DeltaTime)
        {
            if (Value != TargetValue)
            {
                // Remaining distance divided by remaining time gives a constant step. Going from 0
                // to 10 over 2 s in 0.5 s steps gives 2.5, 5.0, 7.5, then 10. If BlendTime drops
                // below 0 first, Value snaps to the target.
                Value += ((TargetValue - Value) / BlendTime * DeltaTime);
                BlendTime -= DeltaTime;

                if (BlendTime < 0)
                {
                    BlendTime = 0;
                    Value = TargetValue;
                }
            }
        }
    }    
}
