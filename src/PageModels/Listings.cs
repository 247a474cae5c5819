/*
 * Builds a fixed list of three Listing entries, one for each grade id: 29, 49 and 129. Each entry
 * points at its own resource folder of images, named after the id, and carries a title and four
 * description texts. The three entries share identical descriptions and differ only in id, image
 * folder and title. The list is built once, when the class is first used, and the same instance is
 * returned on every read of DataSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace DXKioskApp.PageModels {
    public static class Listings {
        /// <summary>
        /// Changing this after the class is initialized does not alter URIs already built into the
        /// list.
        /// </summary>
        public static string UriPrefix = "/DXKioskApp;component";
        /// <summary>
        /// This field must stay declared after UriPrefix: static fields initialize in textual
        /// order, and CreateDataSource reads UriPrefix.
        /// </summary>
        static readonly IList<Listing> dataSource = CreateDataSource();
        /// <summary>
        /// Only a getter exists, but callers receive the mutable list itself, so any change they
        /// make is seen by all other readers.
        /// </summary>
        public static IList<Listing> DataSource { get { return dataSource; } }
        /// <summary>
        /// The main image is passed to the Listing constructor as a string path, while the four
        /// other images are set as relative Uri objects.
        /// </summary>
        static IList<Listing> CreateDataSource() {
            // Each entry's image paths use the folder named after its id, e.g.
            // "/Resources/Photos/49/021.png" for id 49.
            return
            new List<Listing>()
            {
                 new Listing(UriPrefix + "/Resources/Photos/29/01.png")
                 { id = 29,
                   Description = "Input data(4종_위/경사 너비, 높이), Output data(3종_파단강도, 소재/구조에 따른 물성(young’s modulus, poisson ratio)의 데이터 통계 자료를 수치적으로 분류하였습니다.",
                   Description2 = "상관관계 분석이란 두 변수 간의 선형적 관계를 분석하는 방법으로, 한 변수가 변화할 때 다른 변수가 어떤 방식으로 변화하는지를 측정하는 것입니다. 이는 변수들 사이의 관계를 이해하고, 더 나아가 예측 모델을 개발하거나 현재의 추세를 파악하는 데 있어 근본적으로 중요한 작업입니다.",
                   Description3 = "전체 시뮬레이션 데이터 중 80%의 시뮬레이션 데이터를 통해 학습하고 나머지 20%의 데이터로 검증을 위해 사용하였음 학습한 예측모델의 경우, 총 5가지를 만들어서 검증을 수행하였고, 그 중 모델 1이 검증 데이터와 유사한 데이터를 얻는 것으로 확인했습니다. \r\n오른쪽 그래프의 가로축은 입력변수 세로축은 출력변수로서 각각의 모델에 따른 민감도를 그래프로 표현됩니다.\r\n\r\n",
                   Description4 = "이를 통해 시뮬레이션 데이터 와 AI모델을 통해 새로운 형태의 예측 모델-데이터를 생성하여 산업계에 적용가능합니다.",
                 ImageUri21 = new Uri(UriPrefix + "/Resources/Photos/29/021.png", UriKind.Relative), ImageUri22 = new Uri(UriPrefix + "/Resources/Photos/29/022.png", UriKind.Relative),  ImageUri31 = new Uri(UriPrefix + "/Resources/Photos/29/031.png", UriKind.Relative),  ImageUri32 = new Uri(UriPrefix + "/Resources/Photos/29/032.png", UriKind.Relative),Title = "Kevler 29 통계 분석"
                 },
                 new Listing(UriPrefix + "/Resources/Photos/49/01.png")
                 { id = 49,
                   Description = "Input data(4종_위/경사 너비, 높이), Output data(3종_파단강도, 소재/구조에 따른 물성(young’s modulus, poisson ratio)의 데이터 통계 자료를 수치적으로 분류하였습니다.",
                   Description2 = "상관관계 분석이란 두 변수 간의 선형적 관계를 분석하는 방법으로, 한 변수가 변화할 때 다른 변수가 어떤 방식으로 변화하는지를 측정하는 것입니다. 이는 변수들 사이의 관계를 이해하고, 더 나아가 예측 모델을 개발하거나 현재의 추세를 파악하는 데 있어 근본적으로 중요한 작업입니다.",
                  Description3 = "전체 시뮬레이션 데이터 중 80%의 시뮬레이션 데이터를 통해 학습하고 나머지 20%의 데이터로 검증을 위해 사용하였음 학습한 예측모델의 경우, 총 5가지를 만들어서 검증을 수행하였고, 그 중 모델 1이 검증 데이터와 유사한 데이터를 얻는 것으로 확인했습니다. \r\n오른쪽 그래프의 가로축은 입력변수 세로축은 출력변수로서 각각의 모델에 따른 민감도를 그래프로 표현됩니다.\r\n\r\n",
                  Description4 = "이를 통해 시뮬레이션 데이터 와 AI모델을 통해 새로운 형태의 예측 모델-데이터를 생성하여 산업계에 적용가능합니다.",
                  ImageUri21 = new Uri(UriPrefix + "/Resources/Photos/49/021.png", UriKind.Relative), ImageUri22 = new Uri(UriPrefix + "/Resources/Photos/49/022.png", UriKind.Relative),  ImageUri31 = new Uri(UriPrefix + "/Resources/Photos/49/031.png", UriKind.Relative),  ImageUri32 = new Uri(UriPrefix + "/Resources/Photos/49/032.png", UriKind.Relative),Title = "Kevler 49 통계 분석" },
                 new Listing(UriPrefix + "/Resources/Photos/129/01.png")
                 { id = 129,
                   Description = "Input data(4종_위/경사 너비, 높이), Output data(3종_파단강도, 소재/구조에 따른 물성(young’s modulus, poisson ratio)의 데이터 통계 자료를 수치적으로 분류하였습니다.",
                   Description2 = "상관관계 분석이란 두 변수 간의 선형적 관계를 분석하는 방법으로, 한 변수가 변화할 때 다른 변수가 어떤 방식으로 변화하는지를 측정하는 것입니다. 이는 변수들 사이의 관계를 이해하고, 더 나아가 예측 모델을 개발하거나 현재의 추세를 파악하는 데 있어 근본적으로 중요한 작업입니다.",
                      Description3 = "전체 시뮬레이션 데이터 중 80%의 시뮬레이션 데이터를 통해 학습하고 나머지 20%의 데이터로 검증을 위해 사용하였음 학습한 예측모델의 경우, 총 5가지를 만들어서 검증을 수행하였고, 그 중 모델 1이 검증 데이터와 유사한 데이터를 얻는 것으로 확인했습니다. \r\n오른쪽 그래프의 가로축은 입력변수 세로축은 출력변수로서 각각의 모델에 따른 민감도를 그래프로 표현됩니다.\r\n\r\n",
                      Description4 = "이를 통해 시뮬레이션 데이터 와 AI모델을 통해 새로운 형태의 예측 모델-데이터를 생성하여 산업계에 적용가능합니다.",
                 ImageUri21 = new Uri(UriPrefix + "/Resources/Photos/129/021.png", UriKind.Relative), ImageUri22 = new Uri(UriPrefix + "/Resources/Photos/129/022.png", UriKind.Relative),  ImageUri31 = new Uri(UriPrefix + "/Resources/Photos/129/031.png", UriKind.Relative),  ImageUri32 = new Uri(UriPrefix + "/Resources/Photos/129/032.png", UriKind.Relative),Title = "Kevler 129 통계 분석" },
            };
        }
    }
}
