using DRARODOR.COSFIM;
using DRARODOR.Data;
namespace COSFIM.IO
{
    /// <summary>
    /// plt.dat 파일을 메모리상에 저장하기 위한 클래스
    /// </summary>
    public class PltData
    {
        /// <summary>
        /// 우수댐 번호
        /// </summary>
        int rodamNumber;

        /// <summary>
        /// The parts are read-only references, and callers fill them through their setters.
        /// </summary>
        private RainFall rainFall = new RainFall();

        private WaterLevel waterLevel = new WaterLevel();
        private Discharge inFlow = new Discharge();
        private Discharge outFlow = new Discharge();
        private Output output = new Output();
        private DamData damData = new DamData();

        /// <summary>
        /// 강우량 분석 자료
        /// </summary>
        public RainFall RainFall
        {
            get { return rainFall; }
        }

        /// <summary>
        /// 수위 분석 자료
        /// </summary>
        public WaterLevel WaterLevel
        {
            get { return waterLevel; }
        }

        /// <summary>
        /// 유입량 분석 자료
        /// </summary>
        public Discharge Inflow
        {
            get { return inFlow; }
        }

        /// <summary>
        /// 유출량 분석 자료
        /// </summary>
        public Discharge Outflow
        {
            get { return outFlow; }
        }

        /// <summary>
        /// 출력 분석 자료
        /// </summary>
        public Output Output
        {
            get { return output; }
        }

        /// <summary>
        /// 댐 물수지 분석 자료
        /// </summary>
        public DamData DamData
        {
            get { return damData; }
        }

        public int RoDamNumber
        {
            get { return rodamNumber; }
            set { rodamNumber = value; }
        }


    }

    /// <summary>
    /// 강우량 분석 자료
    /// </summary>
    public class RainFall
    {
        /// <summary>
        /// 지점번호
        /// </summary>
        private int number;
        /// <summary>
        /// 관측강우를 의미한다. (2103~2126)라인에 해당하는 자료가 관측강우이면 0보다 큰값을 가짐
        /// </summary>
        private double obs;
        /// <summary>
        /// 예측강우
        /// </summary>
        private double forecast;
        /// <summary>
        /// 추가강수
        /// </summary>
        private double add;
        /// <summary>
        /// 강우량 분석 시작시간
        /// </summary>
        private SimpleDateTime startTime;
        /// <summary>
        /// 분석지속시간
        /// </summary>
        private double continuanceTime;
        /// <summary>
        /// 강우 패턴
        /// </summary>
        private int pattern;

        /// <summary>
        /// 지점번호
        /// </summary>
        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// 관측강우를 의미한다. (2103~2126)라인에 해당하는 자료가 관측강우이면 0보다 큰값을 가짐
        /// </summary>
        public double Obs
        {
            get { return obs; }
            set { obs = value; }
        }

        /// <summary>
        /// 예측강우
        /// </summary>
        public double Forecast
        {
            get { return forecast; }
            set { forecast = value; }
        }

        /// <summary>
        /// 추가강수
        /// </summary>
        public double Add
        {
            get { return add; }
            set { add = value; }
        }

        /// <summary>
        /// 강우량 분석 시작시간
        /// </summary>
        public SimpleDateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        /// <summary>
        /// 분석지속시간
        /// </summary>
        public double ContinuanceTime
        {
            get { return continuanceTime; }
            set { continuanceTime = value; }
        }

        /// <summary>
        /// 강우 패턴
        /// </summary>
        public int Pattern
        {
            get { return pattern; }
            set { pattern = value; }
        }


    }

    /// <summary>
    /// 상시 수위 분석 자료
    /// </summary>
    public class WaterLevel
    {
        /// <summary>
        /// 현재 수위
        /// </summary>
        private double current;
        /// <summary>
        /// 예측 최고 수위
        /// </summary>
        private double max;
        /// <summary>
        /// 발생 시간
        /// </summary>
        private SimpleDateTime generate;

        public double Current
        {
            get { return current; }
            set { current = value; }
        }

        public double Max
        {
            get { return max; }
            set { max = value; }
        }

        public SimpleDateTime Generate
        {
            get { return generate; }
            set { generate = value; }
        }
    }

    /// <summary>
    /// 유입량 분석자료
    /// </summary>
    public class Discharge
    {
        /// <summary>
        /// 현재 유입량. 유출량
        /// </summary>
        private double current;
        /// <summary>
        /// 관측 유입량. 유출량
        /// </summary>
        private double obs;
        /// <summary>
        /// 예측 유입량, 유출량
        /// </summary>
        private double forecast;
        /// <summary>
        /// 예측 최대 유입량, 유출량
        /// </summary>
        private double max;
        /// <summary>
        /// 발생 시간
        /// </summary>
        private SimpleDateTime generate;

        public double Current
        {
            get { return current; }
            set { current = value; }
        }

        public double Obs
        {
            get { return obs; }
            set { obs = value; }
        }

        public double Forecast
        {
            get { return forecast; }
            set { forecast = value; }
        }

        public double Max
        {
            get { return max; }
            set { max = value; }
        }

        public SimpleDateTime Generate
        {
            get { return generate; }
            set { generate = value; }
        }

    }

    /// <summary>
    /// 출력 분석 자료
    /// </summary>
    public class Output
    {
        /// <summary>
        /// 발생 최대 출력
        /// </summary>
        private double max;
        /// <summary>
        /// 발생 실제 출력
        /// </summary>
        private double real;
        /// <summary>
        /// 출력 발생 비율
        /// </summary>
        private double rate;
        /// <summary>
        /// 발전 효율
        /// </summary>
        private double coefficient;

        public double Max
        {
            get { return max; }
            set { max = value; }
        }

        public double Real
        {
            get { return real; }
            set { real = value; }
        }

        public double Rate
        {
            get { return rate; }
            set { rate = value; }
        }

        public double Coefficient
        {
            get { return coefficient; }
            set { coefficient = value; }
        }
    }

    /// <summary>
    /// 댐 물수지 분석 자료
    /// </summary>
    public class DamData
    {
        /// <summary>
        /// 기본방류량
        /// </summary>
        private double baseFlux;
        /// <summary>
        /// 총 유입량
        /// </summary>
        private double totalInFlux;
        /// <summary>
        /// 총 방류량
        /// </summary>
        private double totalOutFlux;
        /// <summary>
        /// 전주기강우 수위
        /// </summary>
        private double preRainfallWaterLevel;
        /// <summary>
        /// 전주기강우 시간
        /// </summary>
        private SimpleDateTime preRainfallDate;
        /// <summary>
        /// 전주기 초과수위
        /// </summary>
        private double outPreWaterLevel;
        /// <summary>
        /// 전주기 초과 수위
        /// </summary>
        private SimpleDateTime outPreDate;
        /// <summary>
        /// 종주기 초과수위
        /// </summary>
        private double outEndWaterLevel;
        /// <summary>
        /// 종주기 초과
        /// </summary>
        private SimpleDateTime outEndDate;
        /// <summary>
        /// 의사결정시간 유량
        /// </summary>
        private double applyFlux;
        /// <summary>
        /// 의사결정시간
        /// </summary>
        private SimpleDateTime applyDate;
        /// <summary>
        /// 수문 여유 유량
        /// </summary>
        private double waterGateFlux;
        /// <summary>
        /// 홍수기 상시수위
        /// </summary>
        private double floodValue;
        /// <summary>
        /// 수위 상승율
        /// </summary>
        private double floodRate;
        /// <summary>
        /// 이용률
        /// </summary>
        private double useRate;
        /// <summary>
        /// 여유율
        /// </summary>
        private double outRate;
        /// <summary>
        /// 상시수위 비율
        /// </summary>
        private double underCurrentRate;
        /// <summary>
        /// 발전출력
        /// </summary>
        private double currentPow;
        /// <summary>
        /// 방류량
        /// </summary>
        private double currentGate;
        /// <summary>
        /// 최대출력
        /// </summary>
        private double maxPow;
        /// <summary>
        /// 여유출력
        /// </summary>
        private double maxGate;

        /// <summary>
        /// 기본방류량
        /// </summary>
        public double BaseFlux
        {
            get { return baseFlux; }
            set { baseFlux = value; }
        }

        /// <summary>
        /// 총 유입량
        /// </summary>
        public double TotalInFlux
        {
            get { return totalInFlux; }
            set { totalInFlux = value; }
        }

        /// <summary>
        /// 총 방류량
        /// </summary>
        public double TotalOutFlux
        {
            get { return totalOutFlux; }
            set { totalOutFlux = value; }
        }

        /// <summary>
        /// 전주기강우 수위
        /// </summary>
        public double PreRainfallWaterLevel
        {
            get { return preRainfallWaterLevel; }
            set { preRainfallWaterLevel = value; }
        }

        /// <summary>
        /// 전주기강우 시간
        /// </summary>
        public SimpleDateTime PreRainfallDate
        {
            get { return preRainfallDate; }
            set { preRainfallDate = value; }
        }

        /// <summary>
        /// 전주기 초과수위
        /// </summary>
        public double OutPreWaterLevel
        {
            get { return outPreWaterLevel; }
            set { outPreWaterLevel = value; }
        }

        /// <summary>
        /// 전주기 초과 수위
        /// </summary>
        public SimpleDateTime OutPreDate
        {
            get { return outPreDate; }
            set { outPreDate = value; }
        }

        /// <summary>
        /// 종주기 초과수위
        /// </summary>
        public double OutEndWaterLevel
        {
            get { return outEndWaterLevel; }
            set { outEndWaterLevel = value; }
        }

        /// <summary>
        /// 종주기 초과
        /// </summary>
        public SimpleDateTime OutEndDate
        {
            get { return outEndDate; }
            set { outEndDate = value; }
        }

        /// <summary>
        /// 의사결정시간 유량
        /// </summary>
        public double ApplyFlux
        {
            get { return applyFlux; }
            set { applyFlux = value; }
        }

        /// <summary>
        /// 의사결정시간
        /// </summary>
        public SimpleDateTime ApplyDate
        {
            get { return applyDate; }
            set { applyDate = value; }
        }

        /// <summary>
        /// 수문 여유 유량
        /// </summary>
        public double WaterGateFlux
        {
            get { return waterGateFlux; }
            set { waterGateFlux = value; }
        }

        /// <summary>
        /// 홍수기 상시수위
        /// </summary>
        public double FloodValue
        {
            get { return floodValue; }
            set { floodValue = value; }
        }

        /// <summary>
        /// 수위 상승율
        /// </summary>
        public double FloodRate
        {
            get { return floodRate; }
            set { floodRate = value; }
        }

        /// <summary>
        /// 이용률
        /// </summary>
        public double UseRate
        {
            get { return useRate; }
            set { useRate = value; }
        }

        /// <summary>
        /// 여유율
        /// </summary>
        public double OutRate
        {
            get { return outRate; }
            set { outRate = value; }
        }

        /// <summary>
        /// 상시수위 비율
        /// </summary>
        public double UnderCurrentRate
        {
            get { return underCurrentRate; }
            set { underCurrentRate = value; }
        }

        /// <summary>
        /// 발전출력
        /// </summary>
        public double CurrentPow
        {
            get { return currentPow; }
            set { currentPow = value; }
        }

        /// <summary>
        /// 방류량
        /// </summary>
        public double CurrentGate
        {
            get { return currentGate; }
            set { currentGate = value; }
        }

        /// <summary>
        /// 최대출력
        /// </summary>
        public double MaxPow
        {
            get { return maxPow; }
            set { maxPow = value; }
        }

        /// <summary>
        /// 여유출력
        /// </summary>
        public double MaxGate
        {
            get { return maxGate; }
            set { maxGate = value; }
        }
    }
}
